// Stand-in for the SelteMex ad server's client: the server can't be had here, so every request
// reports NetworkCallFailure to its delegate.
using UnityEngine;

namespace SelteMex {

	public class NetworkHandler {
		readonly PELDERIXNetworkHandlerDelegate handler;

		public NetworkHandler (PELDERIXNetworkHandlerDelegate handler)
		{
			this.handler = handler;
		}

		public void fetchSettings (string appPackage)
		{
			Debug.Log ("[ads] no ad server to ask for the settings of " + appPackage);
			handler.NetworkCallFailure ("no ad server for " + appPackage);
		}
	}
}
