namespace TWCv1_0_0
{
    /// <summary>
    /// Wind data sentence the unit outputs: MWD, MWV or both (item 4).
    /// </summary>
    public enum WindDataMode { Mwd, Mwv, Both };
}
