/*
 * Three account states with fixed stored values: Delete 0, Normal 1, Forzen 2.
 */
namespace GalviRio.NDBHelper.Enum
{
    public enum UserStatus
    {
        Delete = 0, Normal = 1, Forzen = 2
    }
}
