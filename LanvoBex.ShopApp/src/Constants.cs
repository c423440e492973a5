namespace LanvoBex.ShopApp;

/// <summary>
/// Fixed values the pages compare with.
/// </summary>
public static class Constants
{
    public static class ProjectAcquisition
    {
        public static class BusinessLine
        {
            /// <summary>
            /// The catering business line, whose shops are edited with FbInfoView (FbManageModel).
            /// </summary>
            public const Data.Enums.Common.BusinessLine SelfObjectCardId = Data.Enums.Common.BusinessLine.Catering;
        }
    }
}
