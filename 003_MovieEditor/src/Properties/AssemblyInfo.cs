using System.Runtime.CompilerServices;

// The test project reaches the editor's internal classes (KScriptParser, EditorConfig, ...).
[assembly: InternalsVisibleTo("MovieEditor.Tests")]
