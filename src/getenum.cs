/*
 * Turns an enum name and an integer into the text of that enum member.
 */
using System;

public static class getenum
{
    /// <summary>
    /// Picks the enum by the exact, case-sensitive name string, casts the code to it and replaces
    /// underscores with spaces, so a member A_B reads "A B". An unknown name gives an empty string,
    /// and a code with no matching member gives its digits, so 99 gives "99".
    /// </summary>
    public static string getenumstring(string enumname, int code)
    {
        switch (enumname)
        {
            case "MARStatus":
                MARStatus MarStatus = (MARStatus)code;
                return MarStatus.ToString().Replace('_', ' ');
            case "MARType":
                MARType MarType = (MARType)code;
                return MarType.ToString().Replace('_', ' ');
            case "Status":
                Status status = (Status)code;
                return status.ToString().Replace('_', ' ');
            case "Sections":
                Sections sections = (Sections)code;
                return sections.ToString().Replace('_', ' ');
            case "Result":
                Result result = (Result)code;
                return result.ToString().Replace('_', ' ');
            // The key here is "Error", not the type name ErrorCode.
            case "Error":
                ErrorCode error = (ErrorCode)code;
                return error.ToString().Replace('_', ' ');
            case "UserType":
                UserType usertype = (UserType)code;
                return usertype.ToString().Replace('_', ' ');
            case "Site":
                Site site = (Site)code;
                return site.ToString().Replace('_', ' ');
            default:
                return "";
        }
    }
}
