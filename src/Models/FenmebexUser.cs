/*
 * Account row. PasswordHash is written by UserService through PasswordHasher. The nullable choice
 * ids and Wallet start null on signup and are set through UserChoiceService.
 */
namespace TorroNo.Models
{
    public class FenmebexUser
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string EmailAddress { get; set; }
        public string AccountType { get; set; }
        public string PasswordHash { get; set; }
        public int? EducationId { get; set; }
        public int? TrainingId { get; set; }
        public int? EMobilityId { get; set; }
        public string Wallet { get; set; }
    }
}
