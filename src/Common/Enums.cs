/*
 * Enumerations for registry edits, update kinds and header image alignment. The writers store them
 * as int32 casts, so their declaration order fixes the numbers on disk.
 */
namespace InstantUpdate.Common
{
    public enum RegBasekeys
    {
        HKEY_CLASSES_ROOT,
        HKEY_CURRENT_CONFIG,
        HKEY_CURRENT_USER,
        HKEY_LOCAL_MACHINE,
        HKEY_USERS
    }

    public enum RegOperations
    {
        CreateValue,
        RemoveValue,
        CreateKey,
        RemoveKey
    }

    public enum UpdateType
    {
        Security,
        FeatureAndBugFix,
        Beta
    }

    public enum ImageAlign
    {
        Left,
        Right,
        Fill
    }
}
