namespace SolraDex.TsBus
{
    /// <summary>
    /// The enterprise bus environment; LibConfig.xml names it in ServiceEnvironmentType.
    /// </summary>
    public enum EnvType
    {
        OnStage,
        Production
    }
}
