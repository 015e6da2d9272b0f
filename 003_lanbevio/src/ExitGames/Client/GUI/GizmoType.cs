namespace ExitGames.Client.GUI
{
    /// <summary>
    /// Shapes available for drawing gizmos.
    /// </summary>
    public enum GizmoType
    {
        /// <summary>
        /// Explicit values keep serialized gizmo choices stable if members are reordered.
        /// </summary>
        WireSphere = 0,
        Sphere = 1,
        WireCube = 2,
        Cube = 3,
    }
}
