/*
 * Base MonoBehaviour that ties a scene object to a GameActor. Setting gameActor also hands the
 * actor OnReleaseGameObject as its getActorGameObject callback, which derived controllers override
 * to tidy up first. It exposes HP and death state, converts between the transform position and
 * ServerPoint, and offers helpers for hit effects, hurt events and single-instance components.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 網路角色基礎類別
/// </summary>
public abstract class MonoGameActor : MonoBehaviour
{
    private GameActor mGameActor;

    protected List<HitEffect> mHitEffects;

    public event Action actorHurt;

    public GameActor gameActor
    {
        get { return mGameActor; }
        set
        {
            // The value must not be null, because the callback is assigned on it right after.
            mGameActor = value;
            mGameActor.getActorGameObject = OnReleaseGameObject;
        }
    }

    public bool isInitFinish { get; protected set; }

    public bool isAIPlayer
    {
        get { return GameWorld.GlobalBattle.IsAIPlayer( gameActor ); }
    }

    protected int hp { get { return gameActor.CurHP; } }

    public bool isDeath
    {
        get
        {
            // A role with no actor yet counts as alive.
            if ( gameActor == null )
                return false;

            return gameActor.CurHP <= 0;
        }
    }

    public Vector3 Position
    {
        get { return this.transform.position; }
    }

    public ServerPoint serverPoint
    {
        get
        {
            return new ServerPoint( this.transform.position );
        }
        set
        {
            this.transform.position = value.UnityPosition;
        }
    }

    protected virtual GameObject OnReleaseGameObject ()
    {
        return gameObject;
    }

    /// <summary>
    /// Copies the actor's position to the transform; rotation is only restored for NPCs, and a
    /// missing Angle is logged and leaves the rotation unchanged.
    /// </summary>
    protected void ResetRole ()
    {
        this.transform.position = gameActor.Position;

        if ( gameActor.RoleType == ACTOR_TYPE.TYPE_NPC )
        {
            if ( gameActor.Angle == null )
            {
                Debug.LogError( this.name + ": iGameActor.Angle" );
                return;
            }

            this.transform.rotation = gameActor.Angle.rotation;
        }
    }

    public void HitEffect ()
    {
        if ( mHitEffects != null )
        {
            foreach ( var HitEffect in mHitEffects )
            {
                HitEffect.Hit();
            }
        }
    }

    public virtual RolePartRegister GetFirstPart ( int iPartGroupID )
    {
        return null;
    }

    public void NotifyActorHurt ()
    {
        if ( actorHurt != null )
        {
            actorHurt();
        }
    }

    /// <summary>
    /// Returns the existing T or adds one, so repeated calls never add a second component of that
    /// type.
    /// </summary>
    protected T AddComponentOne<T> () where T : Component
    {
        var component = GetComponent<T>();
        if ( component == null )
        {
            component = gameObject.AddComponent<T>();
        }
        return component;
    }

    protected void RemoceComponent<T> () where T : Component
    {
        var component = GetComponent<T>();
        if ( component != null )
        {
            Destroy( component );
        }
    }
}
