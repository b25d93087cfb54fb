namespace BSProLib
{
    /// <summary>
    /// Entity kinds of the native layer. Its values are those of CLI.IFC_PartInstType: the wrapper casts both ways.
    /// </summary>
    public enum IFC_PartInstType : int
    {
    }
}
