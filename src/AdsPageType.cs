/// <summary>Where an ad is asked for: level complete, level fail, or in the game.</summary>
public enum AdsPageType
{
    lc,
    lf,
    ingame
}
