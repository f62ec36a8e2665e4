namespace Evrino.MadDogs.Game.Commands.Strategy.Items
{
    //Источники предметов
    public enum ItemOrigin
    {
        /// <summary>
        /// GameSupport is the first member, so a default ItemOrigin value is GameSupport.
        /// </summary>
        GameSupport,
        ClanDonation,
        ClanCreation,
        ClanUpdate,
        Purchase
    }
}
