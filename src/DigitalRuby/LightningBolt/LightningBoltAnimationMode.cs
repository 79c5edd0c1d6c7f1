using System;
using UnityEngine;

namespace DigitalRuby.LightningBolt
{
    /// <summary>
    /// Represents modes of animation for your lightning bolt
    /// </summary>
    public enum LightningBoltAnimationMode
    {
        /// <summary>No animation - lightning stays pretty much still</summary>
        None,

        /// <summary>Mostly random, with some wandering</summary>
        Random,

        /// <summary>Animates through a loop</summary>
        Loop,

        /// <summary>Animates through a loop forward, then in reverse</summary>
        PingPong
    }

}
