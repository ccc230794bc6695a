// Stand-in for the Un4seen.Bass library: lists the PCM devices that ALSA names
// and accepts no registration key.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Un4seen.Bass {
  public static class BassNet {
    public static void Registration(string email, string key) { }
  }

  public class BASS_DEVICEINFO {
    public string name;
  }

  public static class Bass {
    public static Version BASS_GetVersion(int fieldcount) {
      return new Version(typeof(Bass).Assembly.GetName().Version.ToString(fieldcount));
    }

    public static BASS_DEVICEINFO[] BASS_GetDeviceInfos() { return _GetDevices("Input"); }

    public static BASS_DEVICEINFO[] BASS_RecordGetDeviceInfos() { return _GetDevices("Output"); }

    // Devices whose IOID is not the given direction; no IOID means both ways.
    private static BASS_DEVICEINFO[] _GetDevices(string skip) {
      List<BASS_DEVICEINFO> list = new List<BASS_DEVICEINFO>();
      if (snd_device_name_hint(-1, "pcm", out IntPtr hints) < 0) return list.ToArray();
      for (IntPtr p = hints, h; (h = Marshal.ReadIntPtr(p)) != IntPtr.Zero; p += IntPtr.Size) {
        if (snd_device_name_get_hint(h, "IOID") != skip) {
          list.Add(new BASS_DEVICEINFO { name = snd_device_name_get_hint(h, "NAME") });
        }
      }
      return list.ToArray();
    }

    [DllImport("libasound.so.2")]
    private static extern int snd_device_name_hint(int card, string iface, out IntPtr hints);
    [DllImport("libasound.so.2")]
    private static extern string snd_device_name_get_hint(IntPtr hint, string id);
  }
}
