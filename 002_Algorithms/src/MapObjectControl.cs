/*
 * A breakable map object configured by its MapSign. Start hides the sign's effect object, loads a
 * death effect by EffectID and registers with the global battle manager. Objects whose sign is
 * ENTITY_SERVER ignore collisions and are removed by Update once isDeath is set. Other objects
 * break when an "Emitter" attack volume or a qualifying "Enemy" role enters their trigger.
 * DestroyObject removes the map mark, plays the effects and sound, and destroys the object.
 */
using System;


using UnityEngine;

public class MapObjectControl : MonoGameActor
{
    public bool isServerBroken
    {
        get
        {
            if (mapSign == null)
            {
                Debug.LogError("MapObjectControl.isServerBroken() mapSign is null!!!");
                return false;
            }

            // A null mapSign logs an error and counts as not server-broken.
            return mapSign.MapSignType == eMapSignType.ENTITY_SERVER;
        }
    }

    public void SetGameBrokenData(GameBroken iGameBroken)
    {
        this.gameActor = iGameBroken;

        gameObject.tag = "BrokenEnemy";
        gameObject.layer = LayerMask.NameToLayer("NPC");
    }

    private int sound
    {
        get
        {
            if(mapSign == null)
            {
                // Sound ID 0 is used when no sign is assigned.
                return 0;
            }

            return mapSign.SoundID;
        }
    }

    void Start()
    {
        if(mapSign != null && mapSign.EffectGO != null)
        {
            mapSign.EffectGO.SetActive(false);

            // mDeathEffect is set only in this callback, so a break before it runs shows no death
            // effect. Assets that are not GameObjects are instantiated and then destroyed.
            AssetManager.ObjectCallback effectLoadOver = delegate(int id, UnityEngine.Object effect, object data) {
                if (effect == null) return;

                UnityEngine.Object instanceEffect = GameObject.Instantiate(effect);

                if (instanceEffect is GameObject)
                {
                    mDeathEffect = (instanceEffect as GameObject);
                    // The effect stays inactive and unparented until DestroyObject shows it, so it
                    // outlives this object.
                    mDeathEffect.SetActive(false);
                }
                else
                {
                    GameObject.Destroy(instanceEffect);
                }

            };

            Singleton<AssetManager>.Instance.LoadObject(mapSign.EffectID, effectLoadOver, null);
        }

        if (GameWorld.GlobalBattleManager != null)
        {
            GameWorld.GlobalBattleManager.RegistMapObject(this);
        }

        this.isInitFinish = true;
    }

    void Update()
    {
        if(isServerBroken && isDeath)
        {
            // Passing null places the death effect at this object's own position.
            DestroyObject(null);
        }
    }
    
    void OnTriggerEnter(Collider iCollider)
    {
        // Server-controlled objects never break from local collisions.
        if(isServerBroken)
        {
            return;
        }

        if (iCollider.CompareTag("Emitter"))
        {
            DestroyObject(iCollider);
        }
        else if (iCollider.CompareTag("Enemy"))
        {
        	// The role is looked up on the collider's root, so colliders on child objects of a
        	// role also count.
        	RoleController target = iCollider.transform.root.GetComponent<RoleController>();
            if (target == null)
            {
                Debug.LogError("MapObjectControl.OnTriggerEnter() ERROR,  破坏者是Enemy tag, 不应该没有 RoleController !!!!," + "id=" + ID + ",iCollider == " + iCollider.transform.root);
                return;
            }

        	GameActor actor = target.gameActor;
        	if (actor == null)
        	{
                Debug.LogError("MapObjectControl.OnTriggerEnter() ERROR,  actor is null, id = " + ID);
        		return;
        	}

            // 這裡還沒有細分大地圖和小地圖
            // 現階段只有大地圖
            e_type_mapBroken actorBrokenType = e_type_mapBroken.Class_A;
            if(mapSign.MapSignType == eMapSignType.ENTITY_SERVER)
            {
                actorBrokenType = e_type_mapBroken.Class_B;
            }

        	// A role that may not break this class of object leaves it intact.
        	if (actor.IsBrokenCanPass(actorBrokenType) == false)
        	{
        		return;
        	}
        	
            DestroyObject(iCollider);
        }
        else if (iCollider.CompareTag("Player"))
        {
        }
    }

    private void DestroyObject(Collider iCollider)
    {
        // Without a sign effect object, this method never breaks the object.
        if (mapSign.EffectGO == null)
        {
            return;
        }

        // mIsDeath keeps a second trigger from replaying effects before Destroy takes effect.
        if (mIsDeath)
        {
            return;
        }

        DeleteObjectMapMark();

        mIsDeath = true;

        // 消失
        Vector3 effectPosition;
        if(iCollider == null)
        {
            effectPosition = transform.position;
        }
        else
        {
            // With an attacker collider, the effect appears on its bounds at the point nearest
            // this object.
            effectPosition = iCollider.ClosestPointOnBounds(transform.position);
        }
        if (mDeathEffect != null)
        {
            mDeathEffect.transform.position = effectPosition;

            #region VFX

            VFXData vfxData = mDeathEffect.GetComponent<VFXData>();
            if(vfxData != null)
            {
                vfxData.AutoDestroy();
            }

            #endregion

            mDeathEffect.SetActive(true);
        }

        mapSign.EffectGO.SetActive(true);
        if (mapSign.EffectGO.particleSystem != null)
        {
            // Detaching lets the particle effect survive Destroy(gameObject) below. It is handed
            // to AutoDestroy with fadout set and a 5-second delay.
            mapSign.EffectGO.transform.parent = null;

            AutoDestroy destroyData = mapSign.EffectGO.AddComponent<AutoDestroy>();
            destroyData.fadout = true;

            // 遺留的傷害
            destroyData.delayTime = 5f;

            // Play(true) also starts particle systems on child objects.
            mapSign.EffectGO.particleSystem.Play(true);
        }

        // The callback uses nothing from this object, so the sound can still play after the object
        // is destroyed.
        AssetManager.ObjectCallback successCall = delegate(int id, UnityEngine.Object iAudioClip, object data)
        {
            if (!(iAudioClip is AudioClip))
                return;

            SoundManager.Instance.PlaySE((iAudioClip as AudioClip), 1.0f);
        };

        Singleton<AssetManager>.Instance.LoadObject(this.sound, successCall, null);

        Destroy(gameObject);
    }

    private void DeleteObjectMapMark()
    {
        Battle battle = GameWorld.GlobalBattle;
        if(battle == null)
        {
            return;
        }

        GameMapObjects mapObjHandler = battle.MapObjectsHandler;
        if(mapObjHandler == null)
        {
            return;
        }

        // A missing battle or handler skips this removal.
        mapObjHandler.DeleteBrokenMapMark(this.ID, this.gameActor);
    }

#region Private Variables

    private bool mIsDeath;

    private GameObject mDeathEffect;

#endregion

    /// <summary>
    /// Returns -1 when no sign is assigned.
    /// </summary>
    public int ID
    {
        get
        {
            if(mapSign == null)
            {
                return -1;
            }
            return mapSign.ID;
        }
    }

    public MapSign mapSign;
}
