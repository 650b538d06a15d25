using System;

/// <summary>
/// The cube a Voxel draws. Faces are named by the local axes of the parent that holds the block
/// structure.
/// </summary>
public class VoxelMesh
{
    /// <summary>
    /// One bit a face, so a mask says which faces are drawn; None marks no face.
    /// </summary>
    [Flags]
    public enum Faces
    {
        None = 0,
        Right = 1,
        Left = 2,
        Top = 4,
        Bottom = 8,
        Fore = 16,
        Aft = 32,
        All = Right | Left | Top | Bottom | Fore | Aft
    }
}
