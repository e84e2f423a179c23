using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Alvobex.Tests")]
