/*
 * Fixed-size ring buffer whose head and tail counters only grow. A slot is picked by taking the
 * counter modulo the capacity, and Count is their difference. Enqueue sleeps in 1 ms steps while
 * the buffer is full, and Dequeue returns default(T) when it is empty.
 */
using System.Threading;

/// <summary>
/// 循环队列,
/// 这是一个线程不安全的，在多线程环境下要自己加锁使用
/// </summary>
public class LockFreeQueue <T> {
    public int Count {
        get {
            // Example: capacity 64, after 70 enqueues and 10 dequeues, head is 10 and tail is 70,
            // so Count is 60.
            return tail - head;
        }
    }

    public int head;
    public int tail;
    public T[] items;
    private int capacity;

    public LockFreeQueue() : this(64) {
    }

    public LockFreeQueue(int count) {
        items = new T[count];
        tail = head = 0;
        capacity = count;
    }

    public bool IsEmpty() {
        return head == tail;
    }

    public void Clear() {
        // Only the counters reset; old references stay in items until their slots are overwritten.
        head = tail = 0;
    }

    private bool IsFull() {
        return tail - head >= capacity;
    }

    public void Enqueue(T item) {
        // 队列已满时等待，直到有空位。
        while (IsFull()) {
            Thread.Sleep(1);
        }

        // Example: tail 65 with capacity 64 writes slot 1, reusing a slot already consumed by
        // Dequeue.
        int index = tail % this.capacity;
        this.items[index] = item;
        tail++;
    }

    public T Dequeue() {
        if (IsEmpty()) {
            // A caller cannot tell an empty queue from a stored default value.
            return default( T );
        }

        int index = head % this.capacity;
        T t = this.items[index];
        head++;
        return t;
    }


}
