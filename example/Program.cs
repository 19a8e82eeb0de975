/*
 * Runs the playlist control from the command line. It registers the control, then searches the
 * folder tree in args[1] for files with the extension in args[0]. It sets the colours, opens the
 * external window and prints every song. Finally it saves the list to args[2], clears it and loads
 * it back to show the counts.
 */
using System;
using PLAYLISTLib;

/// <summary>
/// Usage: Example.exe extension folder playlist-file
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        // Register comes first so that the new PlayList below is created on a PlayListControl.
        PlayListControl.Register();
        PlayList playList = new PlayList();
        Console.WriteLine("found " + playList.SearchForSongs(args[0], args[1]) + " songs");
        playList.SetBkColor(0, 0, 64);
        playList.SetTextColor(255, 255, 255);
        playList.SetTextBkColor(0, 0, 128);
        playList.UseExternalWindow("Playlist", 300);
        playList.SelectFirstSong();
        // The count seeds the loop, so an empty list prints nothing; after that it runs while
        // SelectNextSong returns non-zero, meaning it moved.
        for (int more = playList.GetNumberOfSongs(); more != 0; more = playList.SelectNextSong())
        {
            Console.WriteLine(playList.GetCurrentSongIndex() + " " + playList.GetCurrentSongTitle() + " " + playList.GetCurrentSong());
        }
        // The loop ends on the last song, so this steps back one from it.
        playList.SelectPreviousSong();
        Console.WriteLine("previous: " + playList.GetCurrentSongTitle());
        playList.SelectRandomSong();
        Console.WriteLine("random: " + playList.GetCurrentSongTitle());
        playList.CloseExternalWindow();
        Console.WriteLine("saved: " + playList.Save(args[2]));
        playList.ClearList();
        Console.WriteLine("after clear: " + playList.GetNumberOfSongs());
        Console.WriteLine("loaded: " + playList.Load(args[2]) + ", " + playList.GetNumberOfSongs() + " songs");
    }
}
