// Handlers of GKExtension's events.
public delegate void DataReceivedHandler(byte[] data);
public delegate void PeerEventHandler(string peerID);
public delegate void SimpleEventHandler();
