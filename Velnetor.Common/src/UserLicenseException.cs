/*
 * Adds a LicenseError to the standard LicenseException so callers can tell why the provider
 * refused a license.
 */
using System;
using System.ComponentModel;

namespace Velnetor.Common
{
    public class UserLicenseException : LicenseException
    {
        public LicenseError Error { get; private set; }

        public UserLicenseException(Type type, LicenseError error)
            : base(type)
        {
            Error = error;
        }
    }

    public enum LicenseError
    {
        Unknown,
        NoAccess,
        Missing,
        Invalid,
        Expired
    }
}
