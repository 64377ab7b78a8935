using Norvatec.Licensing.Models;

namespace Norvatec.Mvvm.ViewModels.Activation
{
    public abstract partial class BaseActivationViewModel
    {
        /// <summary>
        /// What the user is told of a failed activation: the licence server's (or the file
        /// check's) own message where there is one, else the meaning of the status.
        /// </summary>
        private protected static string DescribeFailure(ActivationResult result)
        {
            if (result is ActivationErrorResult error && !string.IsNullOrWhiteSpace(error.ErrorMessage))
            {
                return error.ErrorMessage;
            }

            switch (result?.Status)
            {
                case LicenseStatusEnum.WrongSoftwareName:
                    return LanguageText.GetNameOrDefault("ActivationWrongSoftware", "The licence is for another program.");
                case LicenseStatusEnum.WrongMachineIdError:
                    return LanguageText.GetNameOrDefault("ActivationWrongMachine", "The licence is for another machine.");
                case LicenseStatusEnum.RequiresReactivationError:
                    return LanguageText.GetNameOrDefault("ActivationExpired", "The licence has expired; activate it again.");
                case LicenseStatusEnum.MissingServerSignatureError:
                case LicenseStatusEnum.WrongServerSignatureError:
                    return LanguageText.GetNameOrDefault("ActivationNotSigned", "The licence is not confirmed by the licence server.");
                case LicenseStatusEnum.StorageError:
                    return LanguageText.GetNameOrDefault("ActivationStorageError", "The activation could not be stored.");
                default:
                    return LanguageText.GetNameOrDefault("ActivationNotConfirmed", "The licence server did not confirm the activation.");
            }
        }
    }
}
