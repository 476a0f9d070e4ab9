/*
 * Abstract MonoBehaviour whose subclasses receive a network call's result through one success and
 * one failure method.
 */
using UnityEngine;


namespace SelteMex
{
	public abstract class PELDERIXNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallSuccess (string data);
		public abstract void NetworkCallFailure (string errorMsg);

	}
}
