using System;
using System.IO;
using Newtonsoft.Json;
using Norvatec.Licensing.Models;

/// <summary>
/// Activation from the licence file that the licence server's offline activation hands out: the
/// file holds the server's activation answer (its JSON, or that JSON in Base64). A file that is not
/// such an answer is refused; one that is counts only once the licence server confirms its key
/// for this machine, as every stored activation does.
/// </summary>
internal class ActivationManager
{
    private readonly ILicensingService _licensing;

    internal ActivationManager()
        : this(FrameworkHost.GetHost())
    {
    }

    internal ActivationManager(ILicensingService licensing)
    {
        _licensing = licensing;
    }

    internal ActivationResult ActivateFromFile(string filePath)
    {
        ActivationSuccessResponse answer = Read(filePath);

        if (answer?.Activation == null || string.IsNullOrWhiteSpace(answer.Activation.LicenseKey))
        {
            return Refused(LicenseStatusEnum.ActivationError, "ActivationFileNotValid", "The file is not a valid licence file.");
        }

        if (string.IsNullOrWhiteSpace(answer.Token))
        {
            return Refused(LicenseStatusEnum.MissingServerSignatureError, "ActivationFileNotSigned", "The licence file does not carry the licence server's token.");
        }

        if (!answer.Activation.HasValidDate())
        {
            return Refused(LicenseStatusEnum.RequiresReactivationError, "ActivationFileExpired", "The licence file has expired; activate the licence again.");
        }

        try
        {
            return _licensing.ActivateAsync(answer.Activation.LicenseKey.Trim(), true).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex);
            return new ActivationErrorResult { Status = LicenseStatusEnum.UnknownError, ErrorMessage = ex.Message };
        }
    }

    private static ActivationSuccessResponse Read(string filePath)
    {
        try
        {
            string text = File.ReadAllText(filePath).Trim();
            if (!text.StartsWith("{"))
            {
                text = StringEncodingExtensions.DecodeBase64(text);
            }

            return JsonHelper.Deserialize<ActivationSuccessResponse>(text);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException || ex is JsonException || ex is ArgumentException)
        {
            FrameworkLog.GeneralLogger.Error(ex);
            return null;
        }
    }

    private static ActivationErrorResult Refused(LicenseStatusEnum status, string key, string text)
    {
        return new ActivationErrorResult { Status = status, ErrorMessage = LanguageText.GetNameOrDefault(key, text) };
    }
}
