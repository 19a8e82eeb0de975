/*
 * Tests the playlist through the PlayList coclass on the registered stub control. xUnit makes a
 * new instance for each test, so each test gets its own temp folder holding b.mp3, sub/a.MP3 and
 * c.txt, plus a fresh PlayList. Dispose deletes the folder. The tests cover search, stepping the
 * selection, save and load, the stored colours and window, and the selection event.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using PLAYLISTLib;
using Xunit;

public class PlayListTests : IDisposable
{
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly PlayList m_PlayList;

    public PlayListTests()
    {
        Directory.CreateDirectory(Path.Combine(m_Folder, "sub"));
        foreach (string name in new[] { "b.mp3", "sub/a.MP3", "c.txt" })
        {
            File.WriteAllText(Path.Combine(m_Folder, name), "");
        }
        // Registering again in every test just overwrites the same factory entry.
        PlayListControl.Register();
        m_PlayList = new PlayList();
    }

    public void Dispose()
    {
        Directory.Delete(m_Folder, true);
    }

    [Fact]
    public void SearchFindsSongsInSubfoldersAndClearEmptiesTheList()
    {
        // An empty folder name fails the Directory.Exists check, so nothing is found.
        Assert.Equal(0, m_PlayList.SearchForSongs("mp3", ""));
        Assert.Equal(2, m_PlayList.SearchForSongs(".mp3", m_Folder));
        Assert.Equal(2, m_PlayList.GetNumberOfSongs());
        m_PlayList.SelectFirstSong();
        m_PlayList.ClearList();
        Assert.Equal(0, m_PlayList.GetNumberOfSongs());
        // ClearList also resets the selection to -1.
        Assert.Equal(-1, m_PlayList.GetCurrentSongIndex());
    }

    [Fact]
    public void SelectionWalksTheListAndStopsAtEitherEnd()
    {
        m_PlayList.SearchForSongs("mp3", m_Folder);
        Assert.Equal("", m_PlayList.GetCurrentSong());
        m_PlayList.SelectFirstSong();
        // Paths are sorted ordinally, and "b.mp3" comes before "sub" because 'b' < 's', so index 0
        // is b.mp3 and index 1 is a.MP3.
        Assert.Equal(Path.Combine(m_Folder, "b.mp3"), m_PlayList.GetCurrentSong());
        Assert.Equal(1, m_PlayList.SelectNextSong());
        // At the last index SelectNextSong returns 0 and keeps the selection, so the title stays
        // "a".
        Assert.Equal(0, m_PlayList.SelectNextSong());
        Assert.Equal("a", m_PlayList.GetCurrentSongTitle());
        Assert.Equal(1, m_PlayList.GetCurrentSongIndex());
        Assert.Equal(1, m_PlayList.SelectPreviousSong());
        // At index 0 SelectPreviousSong returns 0 and the selection stays put.
        Assert.Equal(0, m_PlayList.SelectPreviousSong());
        m_PlayList.SelectRandomSong();
        Assert.InRange(m_PlayList.GetCurrentSongIndex(), 0, 1);
    }

    [Fact]
    public void SaveAndLoadRestoreTheListAndFailOnBadPaths()
    {
        string file = Path.Combine(m_Folder, "list.m3u");
        m_PlayList.SearchForSongs("mp3", m_Folder);
        Assert.True(m_PlayList.Save(file));
        m_PlayList.ClearList();
        Assert.True(m_PlayList.Load(file));
        Assert.Equal(2, m_PlayList.GetNumberOfSongs());
        // A missing file returns false before the list is replaced.
        Assert.False(m_PlayList.Load(Path.Combine(m_Folder, "missing.m3u")));
        // The missing subfolder makes WriteAllLines throw, and Save returns false.
        Assert.False(m_PlayList.Save(Path.Combine(m_Folder, "missing", "list.m3u")));
    }

    [Fact]
    public void LookKeepsColoursAndWindow()
    {
        m_PlayList.SetBkColor(1, 2, 3);
        m_PlayList.SetTextColor(4, 5, 6);
        m_PlayList.SetTextBkColor(7, 8, 9);
        m_PlayList.UseExternalWindow("Songs", 200);
        // The IUnknown round trip gives back the managed PlayListControl behind the coclass, so
        // its public fields can be read.
        PlayListControl control = (PlayListControl)Marshal.GetObjectForIUnknown(Marshal.GetIUnknownForObject(m_PlayList));
        // Each colour packs red in the low byte, so (1, 2, 3) gives 0x01 | 0x02 << 8 | 0x03 << 16
        // = 0x030201.
        Assert.Equal(new[] { 0x030201, 0x060504, 0x090807 }, new[] { control.m_BkColor, control.m_TextColor, control.m_TextBkColor });
        Assert.Equal("Songs", control.m_WindowTitle);
        Assert.Equal(200, control.m_WindowWidth);
        Assert.True(control.m_WindowOpen);
        m_PlayList.CloseExternalWindow();
        Assert.False(control.m_WindowOpen);
    }

    /// <summary>
    /// Mono does not route += on a PlayList to the event provider, so this does the runtime's part.
    /// </summary>
    [Fact]
    public void SelectionChangesRaiseOnSelectionChangedUntilTheHandlerIsRemoved()
    {
        Type providerType = typeof(_DPlayListEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        // The provider's constructor is internal, hence NonPublic; the PlayList is passed as the
        // connection point container.
        _DPlayListEvents_Event provider = (_DPlayListEvents_Event)Activator.CreateInstance(providerType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { m_PlayList }, null);
        int raised = 0;
        _DPlayListEvents_OnSelectionChangedEventHandler handler = () => raised++;
        provider.OnSelectionChanged += handler;
        m_PlayList.SearchForSongs("mp3", m_Folder);
        m_PlayList.SelectFirstSong();
        m_PlayList.SelectNextSong();
        m_PlayList.SelectPreviousSong();
        // Three selection changes give three calls: first, next, previous; SearchForSongs does not
        // change the selection.
        Assert.Equal(3, raised);
        provider.OnSelectionChanged -= handler;
        m_PlayList.SelectRandomSong();
        // Once the handler is unadvised, the random selection no longer reaches it.
        Assert.Equal(3, raised);
    }
}
