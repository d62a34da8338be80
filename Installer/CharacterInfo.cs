/*
 * Plain data record for a game character, with public fields for stats, gear names, account
 * details and activity details, plus a private dictionary of history entries keyed by integer. The
 * constructor only creates that dictionary, so every other field keeps its default until it is set
 * from outside. The getters return stored values, or the sum of a base and a bonus pair.
 */
using System;
using System.Collections.Generic;
using System.Text;

public sealed class CharacterInfo
{
    public int Level;
    public DateTime LastLogin;
    public int Strength;
    public int Agility;
    public int Intuition;
    public int Endurance;
    public int Wisdom;
    public DateTime CreatedAt;
    public DateTime BannedUntil;
    public int Gold;
    public string Name;
    public string Clan;
    public string Title;
    public string Race;
    public string Profession;
    public string Location;
    public int Experience;
    public string Nickname;
    public string Email;
    public bool IsOnline;
    public string Avatar;
    public bool IsMuted;
    public bool IsVerified;
    public string Signature;
    public long Balance;
    public bool HasPremium;
    public int BaseHealth;
    public int BonusHealth;
    public int BaseMana;
    public int BonusMana;
    public int BaseDefense;
    public int BonusDefense;
    public int BaseAttack;
    public int BonusAttack;
    public int Weight;
    public int Capacity;
    public int Speed;
    public int Luck;
    public int ArmorRating;
    public int Damage;
    public int Accuracy;
    public int Evasion;
    public bool IsAlive;
    public int Rank;
    public DateTime LastActive;
    public string Guild;
    public string Faction;
    public string Class;
    public string Badge;
    public string Greeting;
    public string Motto;
    public string Homeland;
    public string Religion;
    public string Pet;
    public string Mount;
    public string Weapon;
    public string Helmet;
    public string Chest;
    public string Legs;
    public string Boots;
    public string Gloves;
    public string Shield;
    public string Ring;
    public string Amulet;
    public string Cape;
    public string Belt;
    public string Bag;
    public string Spell;
    public string Skill;
    public string Ability;
    public string Quest;
    public string Item;
    public string Pocket;
    public string Rune;
    public string Crest;
    public string Note;
    public string Photo;
    public string Token;
    public string Server;
    public string Region;
    public string Language;
    public string Timezone;
    public string Browser;
    public string Agent;
    /// <summary>
    /// Created once in the constructor and never replaced here, so it is not null after
    /// construction.
    /// </summary>
    private Dictionary<int, HistoryEntry> history;
    public int Visits;
    public DateTime FirstVisit;
    public int Messages;
    public DateTime LastMessage;
    public int Friends;
    public DateTime LastFriendUpdate;
    public int Bookmarks;
    public DateTime LastBookmark;
    public string Comment;
    public string Footer;

    public CharacterInfo()
    {
        this.history = new Dictionary<int, HistoryEntry>();
    }

    public string GetNickname()
    {
        return this.Nickname;
    }

    /// <summary>
    /// Adds base and bonus: BaseHealth 120 and BonusHealth 30 give 150. Int addition is unchecked
    /// by default, so extreme values wrap around instead of throwing; the other total getters work
    /// the same way.
    /// </summary>
    public int GetTotalHealth()
    {
        return (this.BaseHealth + this.BonusHealth);
    }

    public int GetTotalMana()
    {
        return (this.BaseMana + this.BonusMana);
    }

    public int GetTotalDefense()
    {
        return (this.BaseDefense + this.BonusDefense);
    }

    public int GetTotalAttack()
    {
        return (this.BaseAttack + this.BonusAttack);
    }

    /// <summary>
    /// Returns the history dictionary itself, not a copy, so a caller that adds or removes entries
    /// changes this character's data.
    /// </summary>
    public Dictionary<int, HistoryEntry> GetInventory()
    {
        return this.history;
    }
}
