namespace Evrino.MadDogs.Game.Commands.Strategy.Items
{
    //Источники предметов
    public enum ItemsSource
    {
        /// <summary>
        /// GameSupport is the first member, so a default ItemsSource value is GameSupport.
        /// </summary>
        GameSupport,
        ClanDonation,
        ClanCreation,
        ClanUpdate,
        Purchase
    }
}
