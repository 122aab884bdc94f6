/*
 * Starts the protected action only after the licence check passes, and shows any exception from
 * either step instead of rethrowing it.
 */
using IxneVio.LoggingUtility.ExceptionHandlingForms;
using System;

namespace IxneVio.Licensing;

public static class LicencingValidation
{
    public static void StartIfValid(
        Action startProtected,
        Action checkSoftwarePotentialLicencing)
    {
        try
        {
            // If the licence is invalid, startup is skipped with no message from this method.
            if (Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing))
                startProtected();
        }
        catch (Exception ex)
        {
            ExceptionHandler.Show(ex);
        }
    }
}
