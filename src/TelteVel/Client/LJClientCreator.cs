/*
 * Factory the pool calls whenever a slot needs a new client.
 */
using TelteVel.Net.SPI.Client;

namespace TelteVel.Client
{
    public abstract class LJClientCreator
    {
        public abstract ILJClient newClient();
    }
}
