/*
 * Builds the first scene in code and returns its GirlGameConfigs. It creates one GameObject for
 * each object the game's scripts look up, and gives GirlGameConfigs the field values from a JSON
 * object keyed by field name. It then wires the UI references into the components, and only after
 * that activates everything through UnityPlayer.Load. Every object goes through the local Make,
 * which records it, so activation follows creation order, with GirlGameConfigs first. Components
 * are added while their objects are still inactive, so no Awake runs before its references are
 * set.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The first scene as Unity loads it: GirlGameConfigs with its Inspector values from a JSON
/// file, and the objects the game's scripts reach, wired and activated.</summary>
public static class GameScene
{
    public static GirlGameConfigs Load(string inspectorJson)
    {
        var objects = new List<GameObject>();
        GameObject Make(string name)
        {
            var g = new GameObject(name);
            objects.Add(g);
            return g;
        }
        T Add<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();
        // Names count from 1, so Buttons("WeaponVideoButton", 5) makes WeaponVideoButton1 to
        // WeaponVideoButton5.
        GameObject[] Buttons(string name, int count) => Enumerable.Range(1, count).Select(i => Make(name + i)).ToArray();

        var configs = Add<GirlGameConfigs>("GirlGameConfigs");
        foreach (var value in JsonDocument.Parse(File.ReadAllText(inspectorJson)).RootElement.EnumerateObject())
        {
            var field = typeof(GirlGameConfigs).GetField(value.Name);
            // Each JSON value is read as the field's declared type, so a number lands in an int or
            // float field and an array in an array field.
            field.SetValue(configs, value.Value.Deserialize(field.FieldType));
        }
        configs.MoreGamesImage = Add<Image>("MoreGamesImage");
        var ui = Add<NewUI>("NewUI");
        ui.heading = Add<Text>("PopupsHeading");
        ui.socialPopups = Make("SocialPopups");
        ui.rateDone = Make("RateDone");
        var rate = Add<RatePopup>("RatePopup");
        rate.title = Add<Text>("RatePopupTitle");
        rate.message = Add<Text>("RatePopupMessage");
        var share = Add<SharePopup>("SharePopup");
        share.title = Add<Text>("SharePopupTitle");
        share.message = Add<Text>("SharePopupMessage");
        var discount = Add<DiscountPopup>("DiscountPopup");
        discount.title = Add<Text>("DiscountPopupTitle");
        discount.message = Add<Text>("DiscountPopupMessage");
        Add<MenuAdPopup>("MenuAdPopup").adImage = Add<Image>("MenuAdImage");
        Add<BribeviaMoreGames>("MoreGames");
        Add<PlusButtonsAPIExample>("PlusButtons");
        Add<LevelFail>("LevelFail");
        Add<WatchVideoPop>("WatchVideoPop");
        Add<MissionsManager>("MissionsManager");
        Add<WeaponSelection>("WeaponSelection").videoUnlockButtons = Buttons("WeaponVideoButton", 5);
        Add<LevelSelectionHandler>("LevelSelection").videoUnlockButtons = Buttons("MissionVideoButton", 10);
        Add<CharacterSelection>("CharacterSelection").videoUnlockButtons = Buttons("CharacterVideoButton", 6);
        // StoreManager.AddCoins finds this object by the name totalcoins to show the coin total.
        Add<TextMesh>("totalcoins");
        Make("Player").tag = "Player";
        UnityPlayer.Load(objects.ToArray());
        return configs;
    }
}
