/*
 * Marks an anchor on a role model as a part that can be targeted, and drives its reactions. Shock
 * jitters the part briefly, Hit flashes every child HitEffect, and the rigidbody methods set
 * kinematic on every child body, so a part can hang still until it breaks and then fall. The
 * owning RoleController is looked up from the parents on first access and cached.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 角色模型上的部位(绑点): 部位组, 部位编号, 对应的怪物部位数据
/// </summary>
public class RolePartRegister : MonoBehaviour
{
    /// <summary>
    /// A shake lasts 0.15 s, and each frame moves the part by up to 0.05 on local x and on local z.
    /// </summary>
    private const float SHOCK_TIME = 0.15f;
    private const float SHOCK_RANGE = 0.05f;

    /// <summary>
    /// 部位组(服务器的部位ID)
    /// </summary>
    public int partGroupID;
    public int partID;
    /// <summary>
    /// 可以被选为攻击目标的部位
    /// </summary>
    public bool isHitCollider = true;

    public GameNpcPart partGameActor { get; set; }

    private RoleController mRoleController;
    /// <summary>
    /// Non-null while a shake runs; Shock ignores new calls until ShockWork clears it, so repeated
    /// hits never stack offsets.
    /// </summary>
    private IEnumerator mShockWork;

    /// <summary>
    /// 部位所属的角色
    /// </summary>
    public RoleController roleController
    {
        get
        {
            if (mRoleController == null)
            {
                mRoleController = GetComponentInParent<RoleController>();
            }
            return mRoleController;
        }
    }

    /// <summary>
    /// 部位毁坏前刚体不受物理影响
    /// </summary>
    public void DisableAllRigidbody()
    {
        SetRigidbodyKinematic(true);
    }

    /// <summary>
    /// 部位毁坏后刚体受物理影响(掉落)
    /// </summary>
    public void EnableAllRigidbody()
    {
        SetRigidbodyKinematic(false);
    }

    private void SetRigidbodyKinematic(bool iKinematic)
    {
        foreach (Rigidbody _Rigidbody in GetComponentsInChildren<Rigidbody>())
        {
            _Rigidbody.isKinematic = iKinematic;
        }
    }

    /// <summary>
    /// 受击时部位抖动
    /// </summary>
    public void Shock()
    {
        if (mShockWork != null)
        {
            return;
        }
        mShockWork = ShockWork();
        StartCoroutine(mShockWork);
    }

    private IEnumerator ShockWork()
    {
        // The starting position is restored after the loop, so offsets never build up from frame
        // to frame.
        Vector3 _Origin = transform.localPosition;
        float _Timer = 0;
        while (_Timer < SHOCK_TIME)
        {
            transform.localPosition = _Origin + new Vector3(Random.Range(-SHOCK_RANGE, SHOCK_RANGE), 0, Random.Range(-SHOCK_RANGE, SHOCK_RANGE));
            _Timer += Time.deltaTime;
            yield return null;
        }
        transform.localPosition = _Origin;
        mShockWork = null;
    }

    /// <summary>
    /// 受击时部位闪光
    /// </summary>
    public void Hit()
    {
        foreach (HitEffect _HitEffect in GetComponentsInChildren<HitEffect>())
        {
            _HitEffect.Hit();
        }
    }
}
