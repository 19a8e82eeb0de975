// Stand-in for the native playlist ActiveX control, which cannot be had here: it keeps the list, the
// selection, the colours and the window settings, and draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace PLAYLISTLib {
[ClassInterface(ClassInterfaceType.None)]
public class PlayListControl : _DPlayList, IConnectionPointContainer, IConnectionPoint
{
    /// <summary>
    /// Does what registering the control does on Windows: every new PlayList is then created on a
    /// new PlayListControl (Mono keeps the creation delegates in ExtensibleClassFactory's table).
    /// </summary>
    public static void Register()
    {
        Hashtable table = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        table[typeof(PlayListClass)] = new ObjectCreationDelegate(aggregator => Marshal.GetIUnknownForObject(new PlayListControl()));
    }

    public short SearchForSongs(string fileExtension, string startingDir)
    {
        if (!Directory.Exists(startingDir))
        {
            return 0;
        }
        string extension = "." + fileExtension.TrimStart('.');
        string[] found = Directory.GetFiles(startingDir, "*", SearchOption.AllDirectories)
            .Where(path => string.Equals(Path.GetExtension(path), extension, StringComparison.OrdinalIgnoreCase))
            .OrderBy(path => path, StringComparer.Ordinal).ToArray();
        m_Songs.AddRange(found);
        return (short)found.Length;
    }

    public void UseExternalWindow(string title, short width)
    {
        m_WindowTitle = title;
        m_WindowWidth = width;
        m_WindowOpen = true;
    }

    public void CloseExternalWindow()
    {
        m_WindowOpen = false;
    }

    public void SetBkColor(short red, short green, short blue)
    {
        m_BkColor = ColorRef(red, green, blue);
    }

    public void SetTextColor(short red, short green, short blue)
    {
        m_TextColor = ColorRef(red, green, blue);
    }

    public void SetTextBkColor(short red, short green, short blue)
    {
        m_TextBkColor = ColorRef(red, green, blue);
    }

    /// <summary>
    /// Each colour is kept as a COLORREF: red in the low byte, then green, then blue.
    /// </summary>
    private static int ColorRef(short red, short green, short blue)
    {
        return (byte)red | (byte)green << 8 | (byte)blue << 16;
    }

    public string GetCurrentSong()
    {
        return m_Index < 0 ? "" : m_Songs[m_Index];
    }

    public string GetCurrentSongTitle()
    {
        return Path.GetFileNameWithoutExtension(GetCurrentSong());
    }

    public short GetCurrentSongIndex()
    {
        return (short)m_Index;
    }

    public short GetNumberOfSongs()
    {
        return (short)m_Songs.Count;
    }

    public void SelectFirstSong()
    {
        if (m_Songs.Count > 0)
        {
            Select(0);
        }
    }

    public int SelectNextSong()
    {
        if (m_Index + 1 >= m_Songs.Count)
        {
            return 0;
        }
        Select(m_Index + 1);
        return 1;
    }

    public int SelectPreviousSong()
    {
        if (m_Index <= 0)
        {
            return 0;
        }
        Select(m_Index - 1);
        return 1;
    }

    public void SelectRandomSong()
    {
        if (m_Songs.Count > 0)
        {
            Select(m_Random.Next(m_Songs.Count));
        }
    }

    public void ClearList()
    {
        m_Songs.Clear();
        Select(-1);
    }

    public bool Save(string path)
    {
        try
        {
            File.WriteAllLines(path, m_Songs);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public bool Load(string path)
    {
        try
        {
            m_Songs = File.ReadAllLines(path).ToList();
        }
        catch (Exception)
        {
            return false;
        }
        Select(-1);
        return true;
    }

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        if (riid != typeof(_DPlayListEvents).GUID)
        {
            throw new COMException("No such connection point", unchecked((int)0x80040200));
        }
        ppCP = this;
    }

    /// <summary>
    /// A sink without _DPlayListEvents fails here with an InvalidCastException, while a COM
    /// connection point reports CONNECT_E_CANNOTCONNECT.
    /// </summary>
    public void Advise(object pUnkSink, out int pdwCookie)
    {
        pdwCookie = ++m_LastCookie;
        m_Sinks[pdwCookie] = (_DPlayListEvents)pUnkSink;
    }

    /// <summary>
    /// An unknown cookie is silently ignored here, unlike a COM connection point, which reports
    /// CONNECT_E_NOCONNECTION.
    /// </summary>
    public void Unadvise(int dwCookie)
    {
        m_Sinks.Remove(dwCookie);
    }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
    public void GetConnectionInterface(out Guid pIID) { pIID = typeof(_DPlayListEvents).GUID; }
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
    public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

    /// <summary>
    /// Every change of the selected song is raised on each advised sink.
    /// </summary>
    private void Select(int index)
    {
        m_Index = index;
        foreach (_DPlayListEvents sink in m_Sinks.Values.ToList())
        {
            sink.OnSelectionChanged();
        }
    }

    private List<string> m_Songs = new List<string>();
    private int m_Index = -1;
    private Random m_Random = new Random();
    private Dictionary<int, _DPlayListEvents> m_Sinks = new Dictionary<int, _DPlayListEvents>();
    private int m_LastCookie;
    public string m_WindowTitle;
    public short m_WindowWidth;
    public bool m_WindowOpen;
    public int m_BkColor;
    public int m_TextColor;
    public int m_TextBkColor;
}
}
