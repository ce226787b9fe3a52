/*
 * Attaches one printing handler to each peer-to-peer event, then drives a short session. It looks
 * for peers, lists them with their display names, connects to the first one and to an unknown
 * name, switches to server mode, broadcasts three bytes and disconnects. Solicitud accepts only
 * the peer named luis and denies every other request.
 */
using System;
using UnityEngine;

/// <summary>
/// The example's use of the peer-to-peer bridge: one handler for each event, printing what arrives.
/// In server mode it accepts the peer "luis" and denies the others.
/// </summary>
public class Red
{
    /// <summary>
    /// Probar sets this before any handler is attached, since Solicitud answers requests through
    /// it.
    /// </summary>
    static GKExtension gk;

    static void Disponible(string peer) { Console.WriteLine("  PeerAvailable: " + peer); }
    static void Conectado(string peer) { Console.WriteLine("  PeerConnected: " + peer); }
    static void Desconectado(string peer) { Console.WriteLine("  PeerDisconnected: " + peer); }
    static void Fallo(string peer) { Console.WriteLine("  ConnectionFailed: " + peer); }
    /// <summary>
    /// BitConverter.ToString writes bytes as hex pairs joined by hyphens, so { 1, 2, 3 } shows as
    /// 01-02-03.
    /// </summary>
    static void Datos(byte[] datos) { Console.WriteLine("  DataReceived: " + BitConverter.ToString(datos)); }

    static void Solicitud(string peer)
    {
        Console.WriteLine("  ConnectionRequested: " + peer + (peer == "luis" ? ", accepted" : ", denied"));
        if (peer == "luis")
            gk.AcceptConnection(peer);
        else
            gk.DenyConnection(peer);
    }

    public static void Probar(GKExtension extension)
    {
        gk = extension;
        Console.WriteLine("  Initialized: " + gk.Initialized);
        // Returns before subscribing, so when the bridge is not initialized no handler is ever
        // attached.
        if (!gk.Initialized)
        {
            Console.WriteLine("  no GameKit here: start the example in the player (see README.md)");
            return;
        }
        gk.PeerAvailable += Disponible;
        gk.PeerConnected += Conectado;
        gk.PeerDisconnected += Desconectado;
        gk.ConnecionFailed += Fallo;
        gk.ConnectionRequested += Solicitud;
        gk.DataReceived += Datos;
        gk.StartNetworking(false, false);
        string[] peers = gk.AvailablePeers();
        Console.WriteLine("  AvailablePeers: " + string.Join(", ", peers));
        foreach (string peer in peers)
            Console.WriteLine("  DisplayName(" + peer + "): " + gk.DisplayName(peer));
        if (peers.Length > 0)
            gk.ConnectTo(peers[0]);
        gk.ConnectTo("nadie");
        gk.StartNetworking(true, false);
        gk.BroadcastData(new byte[] { 1, 2, 3 }, 3, true);
        gk.Disconnect();
    }
}
