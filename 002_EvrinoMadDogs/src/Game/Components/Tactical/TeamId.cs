namespace Evrino.MadDogs.Game.Components.Tactical
{
    /// <summary>
    /// Neutral (0) is the team of the map's own objects; the playing teams are numbered 1..N.
    /// Nature is another name of Neutral.
    /// </summary>
    public enum TeamId
    {
        Neutral = 0,
        Nature = Neutral
    }
}
