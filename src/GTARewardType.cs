/// <summary>What a rewarded video is watched for.</summary>
public enum GTARewardType
{
    coins1000,
    coins1000Mormal,
    unlockWeapon,
    unlockmissions,
    unlockallcharacters,
    reload,
    coins2000
}
