/*
 * Exception carrying three extra settable values alongside the base message: a text Detail, a
 * numeric Code and a ListKind Context.
 */
using System;

internal class LoaderException : Exception
{
    internal string Detail
    {
        get => _detail;
        set => _detail = value;
    }

    internal int Code
    {
        get => _code;
        set => _code = value;
    }

    internal ListKind Context
    {
        get => _context;
        set => _context = value;
    }

    private string _detail = null!;
    private int _code;
    private ListKind _context;
}
