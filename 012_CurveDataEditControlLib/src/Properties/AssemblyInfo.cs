using System.Runtime.CompilerServices;

// The curve tests (tests/MovieEditor.Tests/Curves) call the internal Helper rules.
[assembly: InternalsVisibleTo("MovieEditor.Tests")]
