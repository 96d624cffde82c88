namespace Garvidor.Enterprise.Server.Business.MUAssign
{
    //declare a delegate to encapsulate the method
    public delegate void RuleValidationEventHandler(object source, RuleValidationEventArgs eventArgs);
}
