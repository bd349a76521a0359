using System.Runtime.CompilerServices;

// The launcher's tests (tests/MovieEditor.Tests/Launcher) drive its internal classes.
[assembly: InternalsVisibleTo("MovieEditor.Tests")]
