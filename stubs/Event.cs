// Stand-in for the maker's Brinofen.Common library, which cannot be had here: the typed
// progress event.
using System;

namespace Brinofen.Common.Event
{
    public class ProgressChangedEventArgs<T> : EventArgs
    {
        public T Progress { get; }

        public ProgressChangedEventArgs(T progress)
        {
            Progress = progress;
        }
    }

    public delegate void ProgressChangedEventHandler<T>(object sender, ProgressChangedEventArgs<T> e);
}
