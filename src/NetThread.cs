/*
 * Base for the sender and receiver worker threads; it holds the NetworkStream both use, given once
 * at construction.
 */
using System.Net.Sockets;
using System.Threading;

internal abstract class NetThread : ZyGames.Framework.Thread.BasicThread {

	private NetworkStream netStream;

	/** Constructors *****************************************************/
	public NetThread(NetworkStream stream) {
		netStream = stream;
	}

	/** Properties *******************************************************/
	protected NetworkStream NetStream {
		get { return netStream; }
	}
}
