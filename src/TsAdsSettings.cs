/// <summary>
/// Inspector choices of TsAdsManager; it compares their names with ToString().
/// </summary>
public enum AMPosition { Top, Bottom }

public enum AccountName { JalvaNex, DorralorStudio, BrameFen, TalriZa, BrataLio, SelvaLin, RenbeBex }

public enum GameType { Game2D, Game3D }
