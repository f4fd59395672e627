/*
 * Builds panel, lock and monster objects directly through their static Add helpers and checks
 * their placement and click rules without loading any scene. The static constructor runs
 * Scenes.Register before any test in this class.
 */
using UnityEngine;
using Xunit;

/// <summary>The token objects that no scene uses, made in this process from the player's prefabs.</summary>
public class TokenTests
{
    static TokenTests()
    {
        Scenes.Register();
    }

    [Fact]
    public void TokensAreMadeFromPrefabsAndFollowTheirClickRules()
    {
        Panel panel = Panel.AddWithL(1f, 2f, 3f);
        Lock lockOnPanel = panel.GetComponentInChildren<Lock>();
        // AddWithL places a Lock child one unit nearer in z (3 becomes 2), and moving the panel
        // moves the lock with it.
        Assert.Equal(new Vector3(1f, 2f, 2f).ToString(), lockOnPanel.transform.position.ToString());
        panel.transform.position = new Vector3(4f, 2f, 3f);
        Assert.Equal(new Vector3(4f, 2f, 2f).ToString(), lockOnPanel.transform.position.ToString());
        Assert.Null(Panel.AddWithoutL(0f, 0f, 0f).GetComponentInChildren<Lock>());
        Assert.Equal("Lock(Clone)", Lock.Add(0f, 0f, 0f).name);

        // After a click the first panel reports GetActive 1, while a panel added with -1 stays at
        // -1.
        panel.OnMouseDown();
        Assert.Equal(1, panel.GetActive());
        Panel locked = Panel.Add(0f, 0f, 0f, -1);
        locked.OnMouseDown();
        Assert.Equal(-1, locked.GetActive());

        Monster monster = Monster.Add(0f, 0f, 0f, 1, 0.5f);
        Monster other = Monster.Add(0f, 0f, 0f, 2, 0.5f);
        // After one frame, monster 1 has sprite Monster01 and monster 2 has no sprite.
        Engine.Frame();
        Assert.Equal("Monster01", monster.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Null(other.GetComponent<SpriteRenderer>().sprite);
        // At STEP 5 a click on the monster leaves STEP unchanged, while at STEP 6 it moves STEP to
        // 7. STEP is static, so its value carries over to other tests in the same process.
        MainMgr.STEP = 5;
        monster.OnMouseDown();
        Assert.Equal(5, MainMgr.STEP);
        MainMgr.STEP = 6;
        monster.OnMouseDown();
        Assert.Equal(7, MainMgr.STEP);
    }
}
