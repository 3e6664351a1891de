using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StatusTests : emptyScene
{
    [Fact]
    public void healingItemRaisesHpUpToItsMaximumAndTheBarFollows()
    {
        var chara = new GameObject("player");
        var iStatus = chara.AddComponent<IStatus>();
        var status = chara.AddComponent<Status>();
        iStatus.status = status;
        chara.AddComponent<IPlayerChara>().iStatus = iStatus;
        status.hpMenuManager = new GameObject("hpMenu").AddComponent<hpMenuManager>();
        status.hpMenuManager.bar = new GameObject("bar").AddComponent<Image>();
        status.hpMax = 10;
        status.hp = 4;
        var potion = new GameObject("potion").AddComponent<itemDougu>();
        potion.hpKaifuku = 3;

        Assert.True(potion.exe(chara));
        Assert.Equal(7, status.hp);
        Assert.Equal(0.7f, status.hpMenuManager.bar.fillAmount, 3);

        potion.exe(chara);
        Assert.Equal(10, status.hp);
        Assert.Equal(1f, status.hpMenuManager.bar.fillAmount);
    }

    [Fact]
    public void hpRegeneratesOncePerSecondAndPausesWithTime()
    {
        var chara = new GameObject("player");
        var iStatus = chara.AddComponent<IStatus>();
        iStatus.status = chara.AddComponent<Status>();
        iStatus.status.hpMax = 10;
        iStatus.status.hp = 3;
        iStatus.status.hpSpeed = 2;
        chara.AddComponent<AutoAddHp>().iStatus = iStatus;

        Engine.Step(0.25f);
        Assert.Equal(5, iStatus.getHp());
        run(0.75f, 0.25f);
        Assert.Equal(5, iStatus.getHp());
        Engine.Step(0.25f);
        Assert.Equal(7, iStatus.getHp());

        Time.timeScale = 0;
        run(3);
        Assert.Equal(7, iStatus.getHp());
        Time.timeScale = 1;
        run(3);
        Assert.Equal(10, iStatus.getHp());
    }
}
