/*
 * Covers conversions: a list of entities into a typed DataTable, QR payloads there and back, and
 * QR passwords bound to one abonent id. It also checks the format of the generated tokens.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using RalleTro.WELTERIX.Common.QRCode;
using Xunit;

namespace RalleTro.WELTERIX.Common.Tests
{
    public class ConversionTests
    {
        public class Row
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public DateTime? When { get; set; }
        }

        [Fact]
        public void EntityListBecomesATypedDataTable()
        {
            // The columns follow the property order Id, Name, When. The nullable DateTime becomes
            // a DateTime column, and a missing When is stored as DBNull.Value.
            var table = EntityConvertor.ConvertEntityListToDataTable(new[]
            {
                new Row { Id = 1, Name = "one", When = new DateTime(2026, 1, 2) },
                new Row { Id = 2, Name = "two" }
            });

            Assert.Equal(new[] { typeof(int), typeof(string), typeof(DateTime) },
                table.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("one", table.Rows[0]["Name"]);
            Assert.Equal(new DateTime(2026, 1, 2), table.Rows[0]["When"]);
            Assert.Equal(2, table.Rows[1]["Id"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["When"]);
        }

        [Fact]
        public void QRDataRoundTripsEveryField()
        {
            var information = new AbonentQRCodeInformation
            {
                Name = "Org",
                Login = "login",
                Password = "secret",
                Server = "main.example.test",
                ExtraServer = "extra.example.test",
                Product = "product"
            };

            // All six fields must survive the serialize-then-deserialize round trip unchanged.
            var back = AbonentQRCodeSerializer.DeserializeQRData(AbonentQRCodeSerializer.SerializeQRData(information));

            Assert.Equal(
                new[] { information.Name, information.Login, information.Password, information.Server, information.ExtraServer, information.Product },
                new[] { back.Name, back.Login, back.Password, back.Server, back.ExtraServer, back.Product });
        }

        [Fact]
        public void QRPasswordsAreValidForTheirAbonentOnly()
        {
            var id = Guid.NewGuid();
            var other = Guid.NewGuid();
            // Stable passwords are "qrp-" followed by twelve uppercase hex digits.
            var stable = AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentIdStable(id);

            Assert.Matches("^qrp-[0-9A-F]{12}$", stable);
            Assert.True(AbonentQRCodePasswordHelper.IsPasswordValid(id, stable));
            // A password from either generator is valid for its own id. The same holds whether the
            // id is passed as a Guid or as its string form.
            Assert.True(AbonentQRCodePasswordHelper.IsPasswordValid(id, AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentId(id)));
            Assert.True(AbonentQRCodePasswordHelper.IsPasswordValid(id.ToString(), AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentIdStable(id.ToString())));
            Assert.True(AbonentQRCodePasswordHelper.IsPasswordValid(id.ToString(), AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentId(id.ToString())));
            // A password made for one abonent must not validate for another, whether the id is a
            // Guid or a string.
            Assert.False(AbonentQRCodePasswordHelper.IsPasswordValid(other, stable));
            Assert.False(AbonentQRCodePasswordHelper.IsPasswordValid(other.ToString(), AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentId(id.ToString())));

            // With QRCodePasswordKey set, the password is not the one the id alone gives.
            var known = new Guid("11111111-2222-3333-4444-555555555555");
            Assert.NotEqual("qrp-C3291B72DD3B", AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentIdStable(known));
        }

        [Fact]
        public void TokenIsSixtyFourHexDigitsAndNewEachTime()
        {
            // Each token is 64 lowercase hex digits, and two calls on the same generator give
            // different tokens.
            var generator = new DoubleGuidNTokenGenerator();
            var token = generator.Generate();
            Assert.Matches("^[0-9a-f]{64}$", token);
            Assert.NotEqual(token, generator.Generate());
        }
    }
}
