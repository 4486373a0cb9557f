/*
 * Contract for disposable objects advanced each step by the elapsed time.
 */
using System;

namespace TalnoRa
{
	public interface ITickable : IDisposable
	{
		void Tick(float deltaTime);
	}
}
