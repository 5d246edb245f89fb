/// <summary>
/// On each enable, waits one second, has the boss manager create boss ID, then copies this object's
/// position and rotation onto it.
/// </summary>
public class BossSpawn : UnityEngine.MonoBehaviour
{
    public int ID;

    private System.Collections.IEnumerator CreateBoss()
    {
        yield return new UnityEngine.WaitForSeconds(1f);

        UnityEngine.GameObject go = GameControl.instance.bossManager.CreateBoss(this.ID);
        // A null result from the manager is skipped, so nothing is placed.
        if (go != null)
        {
            go.transform.position = this.transform.position;
            go.transform.rotation = this.transform.rotation;
        }
    }

    private void OnEnable()
    {
        this.StartCoroutine("CreateBoss");
    }
}
