namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Создатель декларации одной версии: вкладки отделов и построитель отчёта для них
    /// </summary>
    public interface IAlcoholDeclarationCreator
    {
        AlcoholDeclarationControl CreateControl(DepartmentEntityEx department);

        IAlcoholReportBuilder EditorReportBuilder { get; }
    }
}
