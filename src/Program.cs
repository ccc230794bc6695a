/*
 * Prints the BASS version and the playback and recording device names to the console, sends every
 * line through one helper into a shared buffer, and writes that buffer to output.txt at the end.
 */
using System;
using System.IO;
using System.Text;
using Un4seen.Bass;

namespace BassDevicesConsole {
  class Program {
    /// <summary>
    /// Must be created in Main before the first _WriteLine call, because the helper appends to it.
    /// </summary>
    private static StringBuilder m_sb;

    static void Main(string[] args) {
      BassNet.Registration("bass@vendor.example", "YOUR-REGISTRATION-KEY");

      m_sb = new StringBuilder();

      _WriteLine("Version: " + Bass.BASS_GetVersion(4));
      _WriteLine("Playback devices:");
      BASS_DEVICEINFO[] playbackDevices = Bass.BASS_GetDeviceInfos();
      // Each line shows the device's index in the returned array before its name.
      for (int n = 0; n < playbackDevices.Length; n++) {
        BASS_DEVICEINFO deviceInfo = playbackDevices[n];
        _WriteLine(n + ": " + deviceInfo.name);
      }

      _WriteLine("");
      _WriteLine("Recording devices:");
      BASS_DEVICEINFO[] recordingDevices = Bass.BASS_RecordGetDeviceInfos();
      for (int n = 0; n < recordingDevices.Length; n++) {
        BASS_DEVICEINFO deviceInfo = recordingDevices[n];
        _WriteLine(n + ": " + deviceInfo.name);
      }

      // Replaces any existing output.txt in the working directory.
      File.WriteAllText("output.txt", m_sb.ToString());
    }

    private static void _WriteLine(string s) {
      Console.WriteLine(s);
      m_sb.AppendLine(s);
    }
  }
}
