-- SC3 data store (stand-in for the SC3 "Cuentas corrientes" system's database, SQLite): its broker table.
-- Default.PCCorredor 1 (76123456-7) active, 2 (76234567-8) absent, 3 (76345678-9) active,
-- 4 (12345678-5) present but inactive.

CREATE TABLE Corredor (
   CorredorCodIdentificador VARCHAR(20) NOT NULL PRIMARY KEY,
   CorredorNombreCompleto VARCHAR(100),
   CorredorVigenciaDesde TEXT,
   CorredorTipo VARCHAR(10),
   CorredorActivo INTEGER
);

INSERT INTO Corredor (CorredorCodIdentificador, CorredorNombreCompleto, CorredorVigenciaDesde, CorredorTipo, CorredorActivo) VALUES ('76123456-7', 'Corredora de Seguros Los Andes Ltda.', '2023-01-02 00:00:00.000', 'PJ', 1);
INSERT INTO Corredor (CorredorCodIdentificador, CorredorNombreCompleto, CorredorVigenciaDesde, CorredorTipo, CorredorActivo) VALUES ('76345678-9', 'Austral Asesores en Seguros Ltda.', '2024-01-10 00:00:00.000', 'PJ', 1);
INSERT INTO Corredor (CorredorCodIdentificador, CorredorNombreCompleto, CorredorVigenciaDesde, CorredorTipo, CorredorActivo) VALUES ('12345678-5', 'Maria Soto Fuentes', '2019-05-20 00:00:00.000', 'PN', 0);
