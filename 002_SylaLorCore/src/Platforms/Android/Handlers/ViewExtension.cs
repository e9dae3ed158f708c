/*
 * Searches an Android view tree depth first for the first descendant of type T. Children are
 * checked in index order, and each child group is searched fully before its next sibling.
 */
namespace SylaLor.Core.Platforms.Android.Handlers;

public static class ViewExtension
{
    public static T FindChildOfType<T>(this global::Android.Views.ViewGroup parent) where T : global::Android.Views.View
    {
        // Returns null for a null parent, an empty group or no match anywhere below. The parent
        // itself is never tested against T.
        if (parent == null)
        {
            return null;
        }

        if (parent.ChildCount == 0)
        {
            return null;
        }

        for (int i = 0; i < parent.ChildCount; i++)
        {
            var child = parent.GetChildAt(i);

            if (child is T)
            {
                return (T)child;
            }

            if (child is global::Android.Views.ViewGroup)
            {
                var result = (child as global::Android.Views.ViewGroup).FindChildOfType<T>();
                if (result != null)
                {
                    return result;
                }
            }
        }

        return null;
    }
}
