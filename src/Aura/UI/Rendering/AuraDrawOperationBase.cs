/*
 * Defines a custom Avalonia draw operation base that stores its bounds and a text implementation,
 * and an ArcRender subclass that strokes an arc straight onto the Skia canvas. The base never
 * reports two operations as equal, hit-tests every point as inside, and renders nothing until a
 * subclass overrides Render.
 */
using Avalonia;
using Avalonia.Platform;
using Avalonia.Rendering.SceneGraph;
using Avalonia.Skia;

namespace Aura.UI.Rendering;

public abstract class AuraDrawOperationBase : ICustomDrawOperation
{
    public AuraDrawOperationBase(Rect bounds, IFormattedTextImpl noSkia)
    {
        Bounds = bounds;
        NoSkia = noSkia;
    }

    public virtual Rect Bounds { get; private set; }
    public virtual IFormattedTextImpl NoSkia { get; private set; }

    public virtual void Dispose()
    {
    }

    /// <summary>
    /// Returns false for any other operation, including one with the same bounds and arc settings.
    /// </summary>
    public virtual bool Equals(ICustomDrawOperation? other) => false;

    public virtual bool HitTest(Point p) => true;

    public virtual void Render(IDrawingContextImpl context)
    {
    }

    /// <summary>
    /// True only when the context is Skia-backed, which is the only case in which a Skia canvas can
    /// be reached.
    /// </summary>
    protected virtual bool CheckSkia(IDrawingContextImpl context)
    {
        if (context is Avalonia.Skia.ISkiaDrawingContextImpl)
        {
            return true;
        }

        return false;
    }
}

public class ArcRender : AuraDrawOperationBase
{
    private int stroke_width;
    private Avalonia.Media.Color orgs;
    private float angleStart;
    private float angleEnd;
    public ArcRender(Rect bounds, IFormattedTextImpl textImpl, int stroke_w, float angle1, float angle2, Avalonia.Media.Color strokeColor) : base(bounds, textImpl)
    {
        stroke_width = stroke_w;
        angleStart = angle1;
        angleEnd = angle2;
        orgs = strokeColor;
    }

    public override void Render(IDrawingContextImpl drw_context)
    {
        // Non-Skia contexts draw nothing, with no fallback.
        if (drw_context is not Avalonia.Skia.ISkiaDrawingContextImpl skia)
        {
            return;
        }

        var skCanvas = skia.SkCanvas;

        // Save and the matching Restore keep the paint and transform changes in this method off
        // the shared canvas.
        skCanvas.Save();

        var rect = default(SkiaSharp.SKRect);

        // Width and height are truncated to int, and the arc rect starts at 0,0 rather than at
        // Bounds.X and Bounds.Y.
        var imageInfo = new SkiaSharp.SKImageInfo((int)Bounds.Width, (int)Bounds.Height);

        // Insets the oval by half the stroke so the stroke stays inside the bounds. For example, a
        // stroke of 5 gives 2.5, truncated to 2, so a 100-wide bounds yields a rect from 2 to 98.
        var offset = (int)(stroke_width / 2f);

        rect = new SkiaSharp.SKRect(
            offset,
            offset,
            imageInfo.Width - offset,
            imageInfo.Height - offset);

        using var paint = new SkiaSharp.SKPaint();
        paint.Shader = SkiaSharp.SKShader.CreateColor(orgs.ToSKColor());
        paint.Style = SkiaSharp.SKPaintStyle.Stroke;
        paint.StrokeWidth = stroke_width;
        paint.IsAntialias = true;
        paint.StrokeCap = SkiaSharp.SKStrokeCap.Round;
        paint.Color = orgs.ToSKColor();
        // SkiaSharp reads the third argument as a sweep, so angleEnd is the arc length in degrees
        // from angleStart, not an end angle. Passing false draws an open arc with no lines to the
        // centre.
        skCanvas.DrawArc(rect, angleStart, angleEnd, false, paint);

        skCanvas.Restore();
    }

    public override bool HitTest(Point p)
    {
        return true;
    }
}
