namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    [System.FlagsAttribute()]
    public enum EntityEvent : uint {
        None = 0,
        Undefined = 0,
        Kill = 1,
        Move = 2,
        BeforeAttack = 8,
        Attack = 16,
        AttackMiss = 32,
        AttackHit = 64,
        BeforeAbilityUse = 128,
        AbilityUse = 256,
        BeginingOfTurn = 512,
        EndOfTurn = 1024,
        BeforeGotHit = 2048,
        GotHit = 4096,
        GotMissed = 8192,
        GotHpDamage = 16384,
        GotArmorDamage = 32768,
        GotHealed = 65536,
        BeginingOfRound = 131072,
        DamageAbsorbed = 262144,
        AfterAttack = 524288,
    }
}
