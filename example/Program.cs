// Sends the second argument as a code to the numbers in the first, then prints the result.
var response = AliSendSms.sendsms.send(args[0], args[1]);
System.Console.WriteLine(response == null ? "not sent" : response.Code + " " + response.BizId);
