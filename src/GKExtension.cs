/*
 * Connects Unity scripts to a native peer-to-peer networking layer. Instance methods such as
 * StartNetworking, BroadcastData and ConnectTo pass their arguments unchanged to matching
 * internal-call natives. The static On* methods go the other way: each one raises the matching C#
 * event on the singleton when that event has a handler. The singleton is found in the scene the
 * first time Instance is read, and Initialize runs at that point. Start also calls Initialize, and
 * the native setup runs only until it has once returned true.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class GKExtension : MonoBehaviour
{
    private static GKExtension instance = null;

    // Singleton
    public static GKExtension Instance
    {
        get
        {
            // The scene search happens only while the cached reference is null, so after one
            // success every later read returns the cached component.
            if (GKExtension.instance == null)
            {
                GKExtension.instance = (GKExtension)FindObjectOfType(typeof(GKExtension));

                if (GKExtension.instance == null)
                {
                    // With no component in the scene, the getter logs, pauses the editor through
                    // Debug.Break and returns null without caching anything, so the next read
                    // searches the scene again.
                    Debug.Log("[GKExtension] You must have one instance of iPhoneEnhacement component");
                    Debug.Break();
                    return null;
                }

                // Initialize runs here on first discovery; if Start already ran it successfully,
                // the initialized check makes this call return true without calling native code
                // again.
                GKExtension.instance.Initialize();
            }

            return GKExtension.instance;
        }
    }

    private bool initialized;
    public bool Initialized
    {
        get
        {
            return this.initialized;
        }
    }

    // Each event keeps only the last subscribed handler

    // Client callbacks
    private event DataReceivedHandler dataReceived;
    public event DataReceivedHandler DataReceived
    {
        add
        {
            // Clearing the field before adding means the event never holds more than the newest
            // handler. For example, subscribing A and then B leaves only B to be invoked.
            dataReceived = null;
            dataReceived += value;
        }
        remove
        {
            // Removing the one stored handler leaves the field null, which the matching On*
            // dispatcher checks before invoking.
            dataReceived -= value;
        }
    }

    private event PeerEventHandler peerAvailable;
    public event PeerEventHandler PeerAvailable
    {
        add
        {
            peerAvailable = null;
            peerAvailable += value;
        }
        remove
        {
            peerAvailable -= value;
        }
    }

    private event PeerEventHandler peerUnavailable;
    public event PeerEventHandler PeerUnavailable
    {
        add
        {
            peerUnavailable = null;
            peerUnavailable += value;
        }
        remove
        {
            peerUnavailable -= value;
        }
    }

    private event PeerEventHandler peerConnected;
    public event PeerEventHandler PeerConnected
    {
        add
        {
            peerConnected = null;
            peerConnected += value;
        }
        remove
        {
            peerConnected -= value;
        }
    }

    private event PeerEventHandler peerDisconnected;
    public event PeerEventHandler PeerDisconnected
    {
        add
        {
            peerDisconnected = null;
            peerDisconnected += value;
        }
        remove
        {
            peerDisconnected -= value;
        }
    }

    // Server callbacks
    private event PeerEventHandler connectionRequested;
    public event PeerEventHandler ConnectionRequested
    {
        add
        {
            connectionRequested = null;
            connectionRequested += value;
        }
        remove
        {
            connectionRequested -= value;
        }
    }

    private event PeerEventHandler connecionFailed;
    public event PeerEventHandler ConnecionFailed
    {
        add
        {
            connecionFailed = null;
            connecionFailed += value;
        }
        remove
        {
            connecionFailed -= value;
        }
    }

    private event SimpleEventHandler sessionLost;
    public event SimpleEventHandler SessionLost
    {
        add
        {
            sessionLost = null;
            sessionLost += value;
        }
        remove
        {
            sessionLost -= value;
        }
    }

    public void Start()
    {
        Initialize();
    }

    public bool Initialize()
    {
        // This log line runs on every call, including calls that return early because setup
        // already succeeded.
        Debug.Log("INIT");
        if (initialized)
        {
            return true;
        }

        try
        {
            // The native call gets this component as its argument. A thrown exception is logged
            // below and leaves initialized false, so the next call to Initialize tries the native
            // setup again.
            initialized = nativeInitializeGKExtension(this);
        }
        catch (Exception e)
        {
            Debug.Log("[GKExtension] " + e.ToString());
            initialized = false;
        }

        return initialized;
    }

    public void StartNetworking(bool serverMode, bool autoAction)
    {
        nativeStartNetworking(serverMode, autoAction);
    }

    /// <summary>
    /// Data and length are passed separately and are not checked against each other here; the
    /// native side receives both as given.
    /// </summary>
    public void BroadcastData(byte[] data, int length, bool reliable)
    {
        nativeBroadcastData(data, length, reliable);
    }

    public void AcceptConnection(string peerID)
    {
        nativeAcceptConnection(peerID);
    }

    public void DenyConnection(string peerID)
    {
        nativeDenyConnection(peerID);
    }

    public string[] AvailablePeers()
    {
        return nativeAvailablePeers();
    }

    public void Disconnect()
    {
        nativeDisconnect();
    }
    
    public string DisplayName(string peerID)
    {
        return nativeDisplayName(peerID);
    }

    public void ConnectTo(string peerID)
    {
        nativeConnectTo(peerID);
    }

    // Calls from native code
    public static void OnDataReceived(byte[] data)
    {
        // Every dispatcher reads Instance, so a native callback that arrives before anything else
        // has read the singleton triggers the scene search and initialization at that moment.
        if (Instance.dataReceived != null)
            Instance.dataReceived(data);
    }

    public static void OnPeerAvailable(string peerID)
    {
        if (Instance.peerAvailable != null)
            Instance.peerAvailable(peerID);
    }

    public static void OnPeerUnavailable(string peerID)
    {
        if (Instance.peerUnavailable != null)
            Instance.peerUnavailable(peerID);
    }

    public static void OnPeerConnected(string peerID)
    {
        if (Instance.peerConnected != null)
            Instance.peerConnected(peerID);
    }

    public static void OnPeerDisconnected(string peerID)
    {
        if (Instance.peerDisconnected != null)
            Instance.peerDisconnected(peerID);
    }

    public static void OnConnectionRequested(string peerID)
    {
        if (Instance.connectionRequested != null)
            Instance.connectionRequested(peerID);
    }

    /// <summary>
    /// This public method raises the event stored in the connecionFailed field, which is exposed as
    /// ConnecionFailed.
    /// </summary>
    public static void OnConnectionFailed(string peerID)
    {
        if (Instance.connecionFailed != null)
            Instance.connecionFailed(peerID);
    }

    public static void OnSessionLost()
    {
        if (Instance.sessionLost != null)
            Instance.sessionLost();
    }

    /// <summary>
    /// InternalCall methods have no managed body; the runtime binds them to functions that the host
    /// registers. Of the native calls, only the one in Initialize is wrapped in try/catch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool nativeInitializeGKExtension(object instance);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void nativeStartNetworking(bool serverMode, bool autoAction);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void nativeBroadcastData(byte[] data, int length, bool reliable);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void nativeAcceptConnection(string peerID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void nativeDenyConnection(string peerID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void nativeDisconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern string nativeDisplayName(string peerID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void nativeConnectTo(string peerID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern string[] nativeAvailablePeers();
}
