/*
 * Holds PEM certificate text as ASCII bytes, built once in the constructor and kept in a read-only
 * field.
 */
using System.Collections.Generic;
using System.Text;

internal class KeyMaterial : ICredentialValidator
{
    private readonly byte[] _key;

    internal KeyMaterial()
    {
        _key = LoadCertificate();
    }

    private byte[] LoadCertificate()
    {
        List<byte> list;

        list = new List<byte>(Encoding.ASCII.GetBytes("-----BEGIN CERTIFICATE-----\n<CERTIFICATE_PLACEHOLDER>\n-----END CERTIFICATE-----\n"));

        return list.ToArray();
    }
}
