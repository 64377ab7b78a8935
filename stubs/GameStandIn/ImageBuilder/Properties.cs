// The tests build their game images with this builder too.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DordaNix.Tests")]
