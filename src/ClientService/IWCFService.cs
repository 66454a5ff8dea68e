/*
 * WCF contract: CommandSend takes a Command and returns a Result.
 */
using System.ServiceModel;

namespace TalneRen {
    [ServiceContract]
    public interface IWCFService {
        [OperationContract]
        Result CommandSend(Command receivedCommand);
    }
}
