using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void PeerToPeerRunsThroughThePlayersGameKit()
    {
        string raiz = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", ".."));
        ProcessStartInfo inicio = new ProcessStartInfo(Path.Combine(raiz, "bin", "player"), Path.Combine(raiz, "example", "bin", "Debug", "net48", "Escena.exe"));
        inicio.RedirectStandardOutput = true;
        inicio.Environment["GAMEKIT_PEERS"] = "ana=Ana,luis=Luis";
        Process player = Process.Start(inicio);
        string salida = player.StandardOutput.ReadToEnd();
        player.WaitForExit();
        Assert.Equal(0, player.ExitCode);
        int desde = salida.IndexOf("== 16.");
        string[] red = salida.Substring(desde, salida.IndexOf("== 17.") - desde).Trim().Split('\n');
        Assert.Equal(new[] { "== 16. Peer-to-peer (GKExtension) ==", "  Initialized: True", "INIT",
            "  PeerAvailable: ana", "  PeerAvailable: luis", "  AvailablePeers: ana, luis", "  DisplayName(ana): Ana", "  DisplayName(luis): Luis",
            "  PeerConnected: ana", "  ConnectionFailed: nadie",
            "  PeerAvailable: ana", "  ConnectionRequested: ana, denied", "  PeerAvailable: luis", "  ConnectionRequested: luis, accepted", "  PeerConnected: luis",
            "  DataReceived: 01-02-03", "  DataReceived: 01-02-03", "  PeerDisconnected: ana", "  PeerDisconnected: luis" }, red);
    }
}
