namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// The role of this fund in a value transfer; 0 means not set yet.
    /// </summary>
    public enum eRol
    {
        OntvangendFonds = 1,
        UitgaandFonds = 2
    }
}
