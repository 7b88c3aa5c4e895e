namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Версии форм декларации: 11 и 12 (формат 4.31), 7 и 8 (формат 4.4).
    /// </summary>
    public enum AlcoholDeclarationVersion
    {
        Strong_v11,
        Beer_v12,
        Strong_v37,
        Beer_v38
    }
}
