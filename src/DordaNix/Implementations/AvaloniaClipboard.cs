/*
 * Adapts Avalonia's clipboard to ITextTarget by passing text straight to the wrapped IClipboard
 * and awaiting its SetTextAsync.
 */
using System.Threading.Tasks;
using Avalonia.Input.Platform;

namespace DordaNix.Implementations
{
    internal class AvaloniaClipboard : ITextTarget
    {
        private IClipboard avaloniaClipboard;

        public AvaloniaClipboard(IClipboard clipboard)
        {
            avaloniaClipboard = clipboard;
        }

        public async Task SetTextAsync(string text)
        {
            await avaloniaClipboard.SetTextAsync(text);
        }
    }
}
