using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Access.Track.Tests")]
