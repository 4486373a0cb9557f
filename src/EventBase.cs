/*
 * Empty subclass of CdTimeBase that adds no members or behavior.
 */
using UnityEngine;

public class EventBase : CdTimeBase {

}
