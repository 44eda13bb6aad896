/*
 * Only holds jpMessage, enMessage and waitTime as inspector fields, with no behaviour.
 */
using UnityEngine;

public class CalneniaLocalPush : MonoBehaviour
{
	public string jpMessage;
	public string enMessage;
	public int waitTime;

}
