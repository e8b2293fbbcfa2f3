using System;
using UnityEngine;

/// <summary>
/// The start: the host's part. It builds the scenes in code and runs the stand-in engine's frames.
/// </summary>
public static class Program {
  public static int Main(string[] args) {
    Debug.Log("start: engine stand-in ready");
    EngineHost.Step();
    return 0;
  }
}
