/*
 * Kinds of tree rotation valued one to four, so zero names no rotation.
 */
namespace System.Collections.Generic
{
    internal enum TreeRotation
    {
        LeftRotation = 1,
        RightRotation = 2,
        RightLeftRotation = 3,
        LeftRightRotation = 4,
    }
}
