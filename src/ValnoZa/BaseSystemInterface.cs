/*
 * Callback run when a server connection completes, given one untyped parameter.
 */
namespace ValnoZa
{
    public delegate void ConnectServerCompleteDelegate(object param);
}
